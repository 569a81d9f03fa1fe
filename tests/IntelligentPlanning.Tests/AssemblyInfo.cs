// The program keeps its state in statics (Class11, AppStatus, HttpHelper): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
