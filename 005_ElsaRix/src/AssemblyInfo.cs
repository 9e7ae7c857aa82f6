using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

[assembly: AssemblyTitle("ElsaRix")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Engineering Ltd.")]
[assembly: AssemblyProduct("ElsaRix")]
[assembly: AssemblyCopyright("Copyright © Example Engineering Ltd.")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible
// to COM components.  If you need to access a type in this assembly from
// COM, set the ComVisible attribute to true on that type.

[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed 
// to COM.
[assembly: Guid("E5C92023-411C-4727-93BE-6CAA31BAE81B")]

// Version information for an assembly consists of the following four values:
//
//     Major Version
//     Minor Version 
//     Build Number
//     Revision
//
[assembly: AssemblyVersion("1.0.0.0")]

[assembly: System.Security.AllowPartiallyTrustedCallers]
