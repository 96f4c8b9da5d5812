using System.Windows;

namespace PictureProcess
{
    public partial class App : Application
    {
    }
}
