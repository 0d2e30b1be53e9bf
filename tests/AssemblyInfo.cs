using Xunit;

// The client keeps its state in singletons and one scene, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
