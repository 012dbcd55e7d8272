// Stand-in for the Task Scheduler 2.0 COM interop names (TaskScheduler namespace) that NotifyIconObject
// calls: a COM reference does not build with the dotnet CLI. Only the called members are here, and each
// hands on to the TaskScheduler package (Microsoft.Win32.TaskScheduler), which does the work on Windows.
using System;
using System.IO;
using System.Xml;
using Microsoft.Win32.TaskScheduler;

namespace TaskScheduler
{
    public enum _TASK_TRIGGER_TYPE2 { TASK_TRIGGER_LOGON = 9 }
    public enum _TASK_ACTION_TYPE { TASK_ACTION_EXEC = 0 }
    public enum _TASK_RUNLEVEL { TASK_RUNLEVEL_HIGHEST = 1 }
    public enum _TASK_CREATION { TASK_CREATE_OR_UPDATE = 6 }
    public enum _TASK_LOGON_TYPE { TASK_LOGON_NONE = 0 }

    public class TaskSchedulerClass
    {
        private TaskService service;

        public void Connect()
        {
            service = new TaskService();
        }

        public ITaskFolder GetFolder(string path)
        {
            return new ITaskFolder(service.GetFolder(path));
        }

        public ITaskDefinition NewTask(int flags)
        {
            return new ITaskDefinition(service.NewTask());
        }
    }

    public class ITaskFolder
    {
        private readonly TaskFolder folder;

        internal ITaskFolder(TaskFolder folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// Throws when the folder holds no task of that name, as the COM call does.
        /// </summary>
        public Task GetTask(string name)
        {
            if (!folder.Tasks.Exists(name))
            {
                throw new FileNotFoundException(name);
            }
            return folder.Tasks[name];
        }

        public void DeleteTask(string name, int flags)
        {
            folder.DeleteTask(name);
        }

        public Task RegisterTaskDefinition(string name, ITaskDefinition task, int flags, string userId, string password, _TASK_LOGON_TYPE logonType, object sddl)
        {
            return folder.RegisterTaskDefinition(name, task.Definition, (TaskCreation)flags, userId == "" ? null : userId, password == "" ? null : password, (TaskLogonType)logonType, sddl as string);
        }
    }

    public class ITaskDefinition
    {
        internal readonly TaskDefinition Definition;

        internal ITaskDefinition(TaskDefinition definition)
        {
            Definition = definition;
            Triggers = new ITriggerCollection(definition.Triggers);
            Actions = new IActionCollection(definition.Actions);
            Principal = new IPrincipal(definition.Principal);
            Settings = new ITaskSettings(definition.Settings);
        }

        public TaskRegistrationInfo RegistrationInfo
        {
            get { return Definition.RegistrationInfo; }
        }

        public ITriggerCollection Triggers { get; }
        public IActionCollection Actions { get; }
        public IPrincipal Principal { get; }
        public ITaskSettings Settings { get; }
    }

    public class ITriggerCollection
    {
        private readonly TriggerCollection triggers;

        internal ITriggerCollection(TriggerCollection triggers)
        {
            this.triggers = triggers;
        }

        public Trigger Create(_TASK_TRIGGER_TYPE2 type)
        {
            return triggers.AddNew((TaskTriggerType)type);
        }
    }

    public class IActionCollection
    {
        private readonly ActionCollection actions;

        internal IActionCollection(ActionCollection actions)
        {
            this.actions = actions;
        }

        public object Create(_TASK_ACTION_TYPE type)
        {
            return new IExecAction((ExecAction)actions.AddNew((TaskActionType)type));
        }
    }

    public class IExecAction
    {
        private readonly ExecAction action;

        internal IExecAction(ExecAction action)
        {
            this.action = action;
        }

        public string Path
        {
            set { action.Path = value; }
        }

        public string Arguments
        {
            set { action.Arguments = value; }
        }
    }

    public class IPrincipal
    {
        private readonly TaskPrincipal principal;

        internal IPrincipal(TaskPrincipal principal)
        {
            this.principal = principal;
        }

        public _TASK_RUNLEVEL RunLevel
        {
            set { principal.RunLevel = (TaskRunLevel)value; }
        }
    }

    public class ITaskSettings
    {
        private readonly TaskSettings settings;

        internal ITaskSettings(TaskSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// An XML duration, as the COM property takes it; "PT0S" means no limit.
        /// </summary>
        public string ExecutionTimeLimit
        {
            set { settings.ExecutionTimeLimit = XmlConvert.ToTimeSpan(value); }
        }

        public bool DisallowStartIfOnBatteries
        {
            set { settings.DisallowStartIfOnBatteries = value; }
        }

        public bool RunOnlyIfIdle
        {
            set { settings.RunOnlyIfIdle = value; }
        }
    }
}
