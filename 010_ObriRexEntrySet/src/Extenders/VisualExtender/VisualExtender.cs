using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Data.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    public class VisualExtender : System.ComponentModel.Component
    {
    }
}
