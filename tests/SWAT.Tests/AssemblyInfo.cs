// Tests change the working directory and the library's static settings, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
