// The engine stand-in is global state: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
