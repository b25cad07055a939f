// The project's resource namespace, which Device.cs imports; it holds no resources of its own.
namespace VallaLix.Properties
{
}
