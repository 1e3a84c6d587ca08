using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("OPCDataAccess.Tests")]
