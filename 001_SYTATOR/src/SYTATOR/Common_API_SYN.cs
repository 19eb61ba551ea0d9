/*
 * Inserts an empty cleanup step into the dispose chain before delegating to Common_API.
 */
namespace SYTATOR
{
public	class	Common_API_SYN : Common_API
{
	private void ReleaseResources()
	{
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try{	ReleaseResources();	}
			finally{base.Dispose(true);}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
