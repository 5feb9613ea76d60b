using Xunit;

// The tests make Windows Forms windows; Mono's Windows Forms runs on one thread at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]
