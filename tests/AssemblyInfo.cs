using Xunit;

// The forms and the static state of the program (HList, HTMLReport, Log) are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
