// The tests reach the module's native layer (Module1) as the forms do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
