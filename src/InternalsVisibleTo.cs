using System.Runtime.CompilerServices;

// The library's internals are what its callers use.
[assembly: InternalsVisibleTo(AssemblyRef.XamDataChartAssemblyName)]
[assembly: InternalsVisibleTo(AssemblyRef.XamNetworkNodeAssemblyName)]
[assembly: InternalsVisibleTo(AssemblyRef.XamOrgChartAssemblyName)]
[assembly: InternalsVisibleTo(AssemblyRef.XamDiagramAssemblyName)]
[assembly: InternalsVisibleTo("DataVisualization.Shared.Tests")]
[assembly: InternalsVisibleTo("DataVisualization.Shared.Example")]
