// Stand-in for Unity's social platform API (UnityEngine.SocialPlatforms). src/Control.cs and src/DATA.cs
// only `using` the namespace and call nothing in it. A namespace exists for another assembly only when it
// holds a type, so it holds this one empty type.
namespace UnityEngine.SocialPlatforms
{
	internal static class NamespaceHolder { }
}
