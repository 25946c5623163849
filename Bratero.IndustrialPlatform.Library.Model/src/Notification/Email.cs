/*
 * Describes an outgoing email as nested objects. Email holds the sender, subject, priority, a Body
 * (content, content type, encoding) and a list of Attachments (name, content string, type), while
 * Recipients keeps the to and cc address lists separately.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification;

public class Attachments
{
    public string fileName { get; set; }
    public string fileContent { get; set; }
    public string fileType { get; set; }
}

public class Body
{
    public string content { get; set; }
    public string contentType { get; set; }
    public string encoding { get; set; }
}

public class Email
{
    public Recipients recipients { get; set; }
    public string fromName { get; set; }
    public string fromAddress { get; set; }
    public string subject { get; set; }
    public string priority { get; set; }
    public Body body { get; set; }
    public List<Attachments> attachments { get; set; }
}

public class Recipients
{
    public List<string> toAddresses { get; set; }
    public List<string> ccAddresses { get; set; }
}
