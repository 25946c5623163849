// Stand-in for Mono.Android's friend assemblies: the image library stand-in reads and makes bitmap pixels,
// the host drives the activities and the platform.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Emgu.CV")]
[assembly: InternalsVisibleTo("AndroidHost")]
