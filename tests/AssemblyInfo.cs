using Xunit;

// The data classes keep their tables in static Masters fields, so tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
