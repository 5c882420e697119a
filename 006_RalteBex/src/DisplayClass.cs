/*
 * Loads a bitmap by name from the assembly's "GmpSampleSim.Resource1" resource set and shows it in
 * the given picture box.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

namespace RalteBex
{
    class DisplayClass
    {
        public static MainForm dispCls;
        public void useImagesFromResources(PictureBox m_pbControl, String Resourcename)
        {
            ResourceManager resourceManager = new ResourceManager("GmpSampleSim.Resource1", Assembly.GetExecutingAssembly());
            m_pbControl.Image = (Bitmap)(resourceManager.GetObject(Resourcename));
            // GetObject returns null for an unknown name, so the box is left with no image.
            resourceManager.ReleaseAllResources();
        }
    }
}
