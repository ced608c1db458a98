using Xunit;

// Forms are created and shown by several tests; Mono's Windows Forms runs them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
