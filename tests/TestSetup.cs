using Xunit;

// The stand-in device is one per process: tests run one after another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]
