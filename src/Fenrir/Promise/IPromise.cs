using System;

namespace Fenrir.Promise
{
  /// <summary>
  /// Outcome of an operation: Done callbacks run if it resolved, Fail callbacks with the exception
  /// if it failed.
  /// </summary>
  public interface IPromise
  {
    IPromise Done(Action callback);

    IPromise Fail(Action<Exception> callback);
  }
}
