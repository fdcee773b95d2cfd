// Stand-in for C1.Win.C1Input.C1PictureBox, which no registry here serves: it only shows an image.
namespace C1.Win.C1Input
{
    public class C1PictureBox : System.Windows.Forms.PictureBox
    {
    }
}
