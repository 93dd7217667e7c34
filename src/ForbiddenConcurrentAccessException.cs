/*
 * Message-less exception that PromiseUtils.Lock fails with when its flag is already set.
 */
using System;

public class ForbiddenConcurrentAccessException : Exception
{
  public ForbiddenConcurrentAccessException() { }
}
