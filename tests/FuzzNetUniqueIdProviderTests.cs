/*
 * Tests the unique-id provider against a local HttpListener, checking a parsed id and the
 * exceptions for an empty 204 reply and a non-numeric body.
 */
using System;
using System.Net;
using System.Text;
using FuzzNetStaticDataEditor;
using Xunit;

public class FuzzNetUniqueIdProviderTests {
	// Answers one autoIncr request with the given status and body
	static HttpListener Serve(Int32 status, String body){
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://localhost:5057/web/StaticDataAPI/");
		listener.Start();
		// Only one context is taken, so each listener answers a single request.
		listener.GetContextAsync().ContinueWith(t => {
			HttpListenerResponse response = t.Result.Response;
			response.StatusCode = status;
			response.Close(Encoding.UTF8.GetBytes(body), false);
		});
		FuzzNetUniqueIdProvider.SetTargetServer("localhost:5057");
		return listener;
	}

	[Fact]
	public void GetUniqueIdReturnsServerId(){
		using(Serve(200, "42")){
			Assert.Equal(42, FuzzNetUniqueIdProvider.GetUniqueId());
		}
	}

	[Fact]
	public void GetUniqueIdErrors(){
		using(Serve(204, "")){
			// Assert.Throws matches the exact type, so a subclass of Exception would fail here.
			Assert.Throws<Exception>(() => FuzzNetUniqueIdProvider.GetUniqueId());
		}
		using(Serve(200, "none")){
			Assert.Throws<FormatException>(() => FuzzNetUniqueIdProvider.GetUniqueId());
		}
	}
}
