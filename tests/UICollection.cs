using Xunit;

// Test classes that create forms or controls run one at a time on one thread.
[CollectionDefinition("UI", DisableParallelization = true)]
public class UICollection {}
