/*
 * Pairs a model type with a custom model name, both empty by default.
 */
using System.Windows.Forms;

namespace VallaLix
{
  public class CustomModelInfo
  {
    public string ModelType = "";
    public string CustomModelName = "";
  }
}
