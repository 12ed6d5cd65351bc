using Xunit;

// The tests share process-wide state (environment, working directory, registry, files beside
// the test host, native stand-ins), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
