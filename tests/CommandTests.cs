/*
 * Checks MacroCommand ordering with StepCommand, a command that records when it starts and
 * completes only when the test calls Finish. A macro runs its single steps one after another and a
 * parallel group together, starting the next step only once the whole group is done. If any member
 * of a group fails, the macro still waits for the rest, then reports Fail and starts nothing
 * further.
 */
using System.Collections.Generic;
using Framework;
using Xunit;

public class CommandTests
{
    /// <summary>
    /// A command that records its start and completes when the test says so.
    /// </summary>
    class StepCommand : Command
    {
        readonly List<string> _log;
        readonly string _name;

        public StepCommand(List<string> log, string name)
        {
            _log = log;
            _name = name;
        }

        protected override void StartCommand()
        {
            _log.Add(_name);
        }

        public void Finish(Status result)
        {
            // Hands the result to the base Command as if the work had finished.
            OnCompleted(result);
        }
    }

    [Fact]
    public void MacroRunsStepsInOrderAndStopsOnFailure()
    {
        List<string> log = new List<string>();
        StepCommand first = new StepCommand(log, "first");
        StepCommand left = new StepCommand(log, "left");
        StepCommand right = new StepCommand(log, "right");
        StepCommand last = new StepCommand(log, "last");
        MacroCommand macro = new MacroCommand();
        macro.AddComand(first);
        macro.AddParallelCommands(new Command[] { left, right });
        macro.AddComand(last);
        macro.Start(null);

        Assert.Equal(new[] { "first" }, log);
        first.Finish(Command.Status.Success);
        // The parallel pair starts together once first succeeds, right before left.
        Assert.Equal(new[] { "first", "right", "left" }, log);
        left.Finish(Command.Status.Success);
        // Only one of the pair has finished, so last has not started yet.
        Assert.Equal(3, log.Count);
        right.Finish(Command.Status.Success);
        Assert.Equal("last", log[3]);
        last.Finish(Command.Status.Success);
        Assert.Equal(Command.Status.Success, macro.status);

        log.Clear();
        MacroCommand failing = new MacroCommand();
        StepCommand bad = new StepCommand(log, "bad");
        StepCommand good = new StepCommand(log, "good");
        failing.AddParallelCommands(new Command[] { bad, good });
        failing.AddComand(new StepCommand(log, "never"));
        failing.Start(null);
        // One failure does not end the macro while the other member is still running.
        bad.Finish(Command.Status.Fail);
        Assert.Equal(Command.Status.Runing, failing.status);
        good.Finish(Command.Status.Success);
        Assert.Equal(Command.Status.Fail, failing.status);
        Assert.DoesNotContain("never", log);
    }
}
