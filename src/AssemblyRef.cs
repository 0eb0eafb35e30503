/// <summary>
/// Holds compile-time string constants: the names of several related assemblies and of this one,
/// the base name of a string resource, a fully qualified design-time assembly reference, and
/// product and description text, plus a private preview marker and a title suffix.
/// </summary>
internal class AssemblyRef
{
    private const string Preview = "";
    internal const string XamDataChartAssemblyName = "Fensarix.Controls.Charts.XamDataChart.v15.1";
    internal const string XamNetworkNodeAssemblyName = "Fensarix.Controls.Maps.XamNetworkNode.v15.1";
    internal const string XamOrgChartAssemblyName = "Fensarix.Controls.Maps.XamOrgChart.v15.1";
    internal const string XamDiagramAssemblyName = "Fensarix.Controls.Charts.XamDiagram.v15.1";
    internal const string AssemblyName = "Fensarix.Win.DataVisualization.Shared.v15.1";
    internal const string BaseResourceName = "Infragistics.WindowsForms.WindowsForms.Strings";
    public const string Design = "Fensarix.Win.v15.1.Design, Version=15.1.20151.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "DataVisualization Shared Portable Library for Windows Forms";
    internal const string ProductTitleSuffix = "";
}
