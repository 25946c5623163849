/*
 * Describes one chart template: resource names paired with optional name and description text, a
 * template key, an optional list of places to display it, and the parameters it plots.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization.Templates;

/// <summary>
/// Model (POCO object) of ChartTemplate.
/// </summary>
public class ChartTemplate
{
    public string TemplateNameResourceName { get; set; }
    public string? TemplateName { get; set; }
    public string TemplateDescriptionResourceName { get; set; }
    public string? TemplateDescription { get; set; }
    public string TemplateKey { get; set; }
    public List<string>? DisplayIn { get; set; }
    public List<DataVisualizationTemplateParameter> TemplateParameters { get; set; }
}
