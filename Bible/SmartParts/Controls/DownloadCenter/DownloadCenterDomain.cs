namespace Bible.SmartParts.Controls.DownloadCenter
{
	/// <summary>
	/// The Download Center's domain, injected into DownloadCenterPresenter. The list of resources is a page of the
	/// maker's web site (DownloadResourcesURL) and each download is made by the view's browser, so the presenter asks
	/// nothing of it
	/// </summary>
	public class DownloadCenterDomain
	{
	}
}
