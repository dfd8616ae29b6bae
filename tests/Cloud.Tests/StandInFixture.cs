using System;
using System.Threading.Tasks;
using CloudServicesStandIn;
using Xunit;

namespace Cloud.Tests
{
    /// <summary>One stand-in of the maker's web services on 127.0.0.1 for a test class.</summary>
    public sealed class StandInFixture : IDisposable
    {
        public StandInFixture()
        {
            Server = new CloudServer();
            Server.Start();
        }

        public CloudServer Server { get; }

        public Uri BaseUri => Server.BaseUri;

        public void Dispose() => Server.Dispose();
    }

    /// <summary>Turns the callback style of the MyPS services into a waitable result.</summary>
    internal sealed class Callback<T>
    {
        private readonly TaskCompletionSource<T> _done = new TaskCompletionSource<T>();
        private readonly TaskCompletionSource<Zallevia.MyPS.HttpClient.HttpErrorEventArgs> _error = new TaskCompletionSource<Zallevia.MyPS.HttpClient.HttpErrorEventArgs>();

        public void Completed(object sender, T result) => _done.TrySetResult(result);

        public void Failed(object sender, Zallevia.MyPS.HttpClient.HttpErrorEventArgs error) => _error.TrySetResult(error);

        public T Result
        {
            get
            {
                Assert.True(_done.Task.Wait(TimeSpan.FromSeconds(20)), "no completion: " + (_error.Task.IsCompleted ? _error.Task.Result.Message + " " + _error.Task.Result.Exception : ""));
                return _done.Task.Result;
            }
        }

        public Zallevia.MyPS.HttpClient.HttpErrorEventArgs Error
        {
            get
            {
                Assert.True(_error.Task.Wait(TimeSpan.FromSeconds(20)), "no error reported");
                return _error.Task.Result;
            }
        }
    }
}
