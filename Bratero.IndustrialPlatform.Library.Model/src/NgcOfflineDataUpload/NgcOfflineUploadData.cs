/*
 * Pairs a file name with that file's raw byte content.
 */
namespace Bratero.IndustrialPlatform.Library.Model.NgcOfflineDataUpload;

public class NgcOfflineUploadData
{
    public string FileName { get; set; }
    public byte[] FileContent { get; set; }
}
