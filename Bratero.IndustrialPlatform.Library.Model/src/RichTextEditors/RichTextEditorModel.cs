/*
 * Models a rich-text entry tied to a context point and a dashboard, plus a lighter detail form.
 * Comments defaults to an empty byte array and ModifiedBy to a new UserLight, so neither is null
 * on a freshly created object.
 */
using System;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.IndustrialPlatform.Library.Model.RichTextEditors
{
    public class RichTextEditor
    {
        public string Id { get; set; }
        public long ContextPointId { get; set; }
        public int DashboardId { get; set; }
        public string SsdConfigurationMapId { get; set; }
        public string Headline { get; set; }
        public Byte[] Comments { get; set; } = Array.Empty<byte>();
        public string CommentsContentPath { get; set; }
        public bool IsActive { get; set; }
        public UserLight ModifiedBy { get; set; } = new UserLight();
        public DateTime? ModifiedOn { get; set; }
    }

    public class RichTextEditorDetail
    {
        public string Id { get; set; }
        public string Headline { get; set; }
        public Byte[] Comments { get; set; } = Array.Empty<byte>();

    }
}
