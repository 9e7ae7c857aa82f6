using System;
using System.Reflection;
using System.Runtime.InteropServices;

// Le informazioni generali relative ad un assembly vengono controllate dal set 
// seguente di attributi. Per modificare le informazioni correlate ad un assembly,
// è possibile modificare i valori di questi attributi.
[assembly: System.Reflection.AssemblyTitle("JaltaLin.dll")]
[assembly: System.Reflection.AssemblyDescription("Component that manages different instruments outpt formats, as "
	+"zoom2030 zalnolix instruments")]
[assembly: System.Reflection.AssemblyConfiguration("")]
[assembly: System.Reflection.AssemblyCompany("Alrinor Geosystems")]
[assembly: System.Reflection.AssemblyProduct("JaltaLin.dll")]
[assembly: System.Reflection.AssemblyCopyright("Copyright © Alrinor Geosystems 2007-2010")]
[assembly: System.Reflection.AssemblyTrademark("")]
[assembly: System.Reflection.AssemblyCulture("")]

// L'impostazione di ComVisible su false rende i tipi in questo assembly non visibili 
// ai componenti COM. Se è necessario accedere ad un tipo in questo assembly da 
// COM, impostare su true l'attributo ComVisible per tale tipo.
[assembly: System.Runtime.InteropServices.ComVisible(false)]

// Se il progetto viene esposto a COM, il GUID che segue verrà utilizzato come 
// l'ID della libreria dei tipi
[assembly: System.Runtime.InteropServices.Guid("184e52f3-90f4-4151-8fcc-b704dbed061b")]
