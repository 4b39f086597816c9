/*
 * Carries a sender's type name and argument, which ImageResizer forwards to observers.
 */
namespace ImageResizer2
{
  public class NotifySource
  {
    public NotifySource(string name, object argument)
    {
      Name = name;
      Argument = argument;
    }
    public string Name { get; set; }
    public object Argument { get; set; }
  }
}
