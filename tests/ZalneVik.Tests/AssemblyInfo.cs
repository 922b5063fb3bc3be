using Xunit;

// WinForms 与 libgdiplus 在 Mono 下不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
