using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SYTATOR.Tests")]
