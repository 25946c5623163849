/*
 * Minimal document shape with context point, dashboard, URL path and content bytes. Content starts
 * as an empty array, so it is null only if set to null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments;

public class TestMyDocument
{
    public long ContextPointId { get; set; }
    public int DashboardId { get; set; }
    public string UrlPath { get; set; }
    public byte[] Content { get; set; } = [];


    public TestMyDocument() { }

    public TestMyDocument(long contextPointId, int dashboardId, string urlPath)
    {
        ContextPointId = contextPointId;
        DashboardId = dashboardId;
        UrlPath = urlPath;
    }
}
