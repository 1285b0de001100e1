// Stand-in for Unity's UI namespace, which src/ names and calls nothing of.
namespace UnityEngine.UI;
