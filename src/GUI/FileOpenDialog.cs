/*
 * Declares a GUI element subclass whose only member is an empty constructor.
 */
using Irrlicht.Net;
using Irrlicht.Net.Core;

namespace Irrlicht.Net.GUI
{
	public class FileOpenDialog : Element
	{
		public FileOpenDialog () { }
	}
}
