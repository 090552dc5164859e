/*
 * Base for asynchronous steps. Start stores the context, marks the command running and calls the
 * overridable StartCommand; a subclass later reports its result through OnCompleted, which sets
 * status and raises completedEvent. Stop reaches StopCommand only while the status is Runing, and
 * it neither changes status nor raises the event.
 */
using UnityEngine;
using System;

namespace Framework
{
    /// <summary>
    /// 命令类
    /// </summary>
    public class Command
    {
        public enum Status
        {
            Runing = 0,
            Success,
            Fail
        }

        //完成执行事件
        public event Action<Command> completedEvent;

        //当前命令状态
        public Status status { get; private set; }


        protected object _context;

        //执行命令
        public void Start(object context)
        {
            _context = context;
            status = Status.Runing;
            StartCommand();
        }


        //停止命令
        public void Stop()
        {
            if (status == Status.Runing)
            {
                StopCommand();
            }
        }

        protected virtual void StartCommand()
        {
        }

        protected virtual void StopCommand()
        {
        }

        //完成命令，参数是命令当前结果状态
        protected void OnCompleted(Status status)
        {
            this.status = status;
            if (completedEvent != null)
            {
                completedEvent(this);
            }
        }
    }
}
