/*
 * Adds timeout extensions to tasks, which bound the connection attempts and prompt waits.
 */
using System;
using System.Threading.Tasks;

namespace ModuleReset
{
    static class TaskTool
    {
        public static async Task Timeout(this Task task, TimeSpan timeout)
        {
            var t = Task.Delay(timeout);
            // The original task is not cancelled on timeout and keeps running in the background.
            if (await Task.WhenAny(task, t) == t)
                throw new TimeoutException();
            await task;
        }

        public static async Task<T> Timeout<T>(this Task<T> task, TimeSpan timeout)
        {
            await ((Task)task).Timeout(timeout);
            return task.Result;
        }
    }
}
