using Xunit;

// Alle Tests teilen sich die eine Testdatenbank; sie laufen nacheinander.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
