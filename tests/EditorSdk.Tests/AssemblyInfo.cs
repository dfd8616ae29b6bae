using Xunit;

// Windows Forms under Mono is not safe for forms created on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
