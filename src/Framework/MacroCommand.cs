/*
 * Runs a list of stages in order, where each stage is an array of child commands started together.
 * The next stage begins only after every child of the current one has completed. A semaphore
 * counts the children still pending in the stage, and each child's completedEvent drives the
 * advance. The macro ends with Fail as soon as a finished stage holds a failed child, and with
 * Success after the last stage.
 */
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// 组合命令，按顺序执行，每一步可包含多个并行的命令
    /// </summary>
    public class MacroCommand : Command
    {
        /// <summary>
        /// Index of the stage in progress; both StopCommand and the completion handler read it.
        /// </summary>
        protected int _currentIndex;
        protected int _semaphore;
        protected List<Command[]> _listCommand = new List<Command[]>();

        public void AddComand(Command command)
        {
            _listCommand.Add(new Command[] { command });
        }

        public void AddParallelCommands(Command[] commands)
        {
            _listCommand.Add(commands);
        }

        protected override void StartCommand()
        {
            _currentIndex = 0;
            // An empty macro succeeds at once without starting anything.
            if (_listCommand.Count == 0)
            {
                OnCompleted(Status.Success);
                return;
            }
            StartNextCommand();
        }

        protected override void StopCommand()
        {
            Command[] commands = _listCommand[_currentIndex];
            for (int i = commands.Length - 1; i >= 0; i--)
            {
                Command command = commands[i];
                if (command.status == Status.Runing)
                {
                    // Unsubscribing before Stop keeps a child that reports completion while
                    // stopping from advancing the macro.
                    command.completedEvent -= OnChildCommandCompleted;
                    command.Stop();
                }
            }
        }

        protected void StartNextCommand()
        {
            Command[] commands = _listCommand[_currentIndex];
            // The count is set before any child starts, so a child that completes inside its own
            // Start cannot bring it to zero early.
            _semaphore = commands.Length;
            for (int i = _semaphore - 1; i >= 0; i--)
            {
                Command command = commands[i];
                command.completedEvent += OnChildCommandCompleted;
                command.Start(_context);
            }
        }

        protected void OnChildCommandCompleted(Command command)
        {
            // Unsubscribing here means a child reused in a later stage reports to this macro only
            // once per run.
            command.completedEvent -= OnChildCommandCompleted;
            _semaphore--;
            if (_semaphore <= 0)
            {
                Command[] commands = _listCommand[_currentIndex];
                Status result = Status.Success;
                // Example: with stages [A] and [B, C], once both B and C complete, a Fail on B
                // ends the macro with Fail and no later stage starts.
                for (int i = commands.Length - 1; i >= 0; i--)
                {
                    if (commands[i].status == Status.Fail)
                    {
                        result = Status.Fail;
                        break;
                    }
                }

                if (result == Status.Fail)
                {
                    OnCompleted(result);
                    return;
                }

                _currentIndex++;
                if (_currentIndex < _listCommand.Count)
                {
                    StartNextCommand();
                    return;
                }
                OnCompleted(Status.Success);
            }
        }
    }
}
