/*
 * Extends HttpRequest with a settable Hashtable for request data, empty at construction, plus an
 * overridable build hook.
 */
using System.Collections;

namespace UnityLibs.Network
{
	public class ContainerHttpRequest : HttpRequest {
		public ContainerHttpRequest( string url ) : base ( url ) {
			Data = new Hashtable();
		}

		public Hashtable Data { get; set; }

		public virtual void build(){
		}
	}
}
