// The add-in runs on one Windows Forms UI thread and reads its data folder from the environment,
// so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
