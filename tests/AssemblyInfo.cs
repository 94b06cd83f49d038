using Xunit;

// The camera, the texture loader and the OpenGL record are shared by the whole module.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
