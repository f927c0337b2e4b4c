using Xunit;

// The windows and the settings database are shared state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
