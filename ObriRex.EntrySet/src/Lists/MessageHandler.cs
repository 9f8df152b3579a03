/*
 * A void delegate that takes a Windows Forms Message, a struct passed by value.
 */
namespace ObriRex.EntrySet.Lists
{
    using System.Windows.Forms;

    public delegate void MessageHandler(Message msg);
}
