using Xunit;

// WinForms 控件与共用的静态数据库连接都不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
