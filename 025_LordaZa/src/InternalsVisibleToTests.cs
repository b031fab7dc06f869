// The test project reaches LordaZa's internal helpers (tests/025_LordaZa).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
