using Xunit;

// The screens are WinForms controls and the frame's dialogs are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
