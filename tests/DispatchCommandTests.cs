/*
 * Checks DispatchCommand's rules: Execute hands its parameter to the action only when no predicate
 * was given or the predicate accepts it, a refused parameter leaves the action unrun and
 * CanExecute false, and a null action makes Execute do nothing while CanExecute stays true.
 */
using System.Collections.Generic;
using Flipbook.Commands;
using Xunit;

namespace Flipbook.Tests
{
    public class DispatchCommandTests
    {
        [Fact]
        public void ExecuteRunsTheActionWithItsParameterWhenThePredicateIsNullOrAllowsIt()
        {
            var received = new List<object>();
            var withoutPredicate = new DispatchCommand(received.Add);
            var withPredicate = new DispatchCommand(received.Add, arg => arg is string);

            withoutPredicate.Execute(1);
            withPredicate.Execute("page");

            // The order 1 then "page" shows that each Execute call added its own parameter exactly
            // once.
            Assert.Equal(new object[] { 1, "page" }, received);
            Assert.True(withoutPredicate.CanExecute(null));
            Assert.True(withPredicate.CanExecute("page"));
        }

        [Fact]
        public void ExecuteAndCanExecuteRefuseAParameterThatThePredicateRefuses()
        {
            var runs = 0;
            var command = new DispatchCommand(arg => runs++, arg => arg is string);

            // Execute is called without CanExecute first, as a direct caller may.
            command.Execute(1);

            Assert.Equal(0, runs);
            Assert.False(command.CanExecute(1));
        }

        [Fact]
        public void ANullActionMakesExecuteANoOp()
        {
            var command = new DispatchCommand(null);

            // The test passes only if this call throws nothing despite the null action.
            command.Execute("page");

            Assert.True(command.CanExecute("page"));
        }
    }
}
