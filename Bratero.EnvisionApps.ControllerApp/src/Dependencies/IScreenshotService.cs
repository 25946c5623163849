/*
 * One awaitable save from a file name and email-attachment flag, returning a string.
 */
using System.Threading.Tasks;

namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    public interface IScreenshotService
    {
        Task<string> SaveScreenshot(string fileName, bool forEmailAttachment);
    }
}
