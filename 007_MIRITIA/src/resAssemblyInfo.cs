using System;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("TorreVel")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("TorreVel")]
[assembly: Guid("0e92e563-80c0-4dd4-9c51-b0e6f0e351fa")]
[assembly: AssemblyVersion("1.0.0.0")]
