/*
 * Declares a table GUI element with nothing beyond its Element base.
 */
namespace Irrlicht.Net.GUI {
	public class Table : Element {
		public Table() : base() { }
	}
}
