using Xunit;

// The program keeps its database connection, settings and driver in single instances, so the
// tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
