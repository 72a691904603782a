// The game is one static CMyDoc.MyGame: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
