using System;
using System.Collections.Generic;
using CyteRel.Works.Workflow;

namespace CyteRel.Works.Workflow
{
	/// <summary>A manufacturing task as the workflow sees it: its number and when it is carried out.</summary>
	public interface IManufacturingTask
	{
		uint Number { get; }
		DateTime ExecutingTime { get; }
	}
}

namespace CyteRel.Works.Manufacturing
{
	/// <summary>An operation of a task, as handed out by the task: T is its kind.</summary>
	public class OperationReference<T> where T : class, ITechnologicalOperation
	{
		private readonly WorkflowOperation _operation;

		public OperationReference(WorkflowOperation operation)
		{
			_operation = operation;
		}

		public T Operation { get { return (T)_operation.ClientOperation; } }
	}

	/// <summary>
	/// An operation of a task in the workflow: the task, the kind of operation (the GUID of its
	/// interface) and its id. The client operation is made for the document the operation works on.
	/// </summary>
	public class WorkflowOperation
	{
		private readonly IManufacturingTask _task;
		private readonly Guid _taskId;
		private readonly Guid _operationType;
		private readonly Guid _operationId;
		private ITechnologicalOperation _client;

		public WorkflowOperation(IManufacturingTask task, Guid taskId, Guid operationType, Guid operationId)
		{
			_task = task;
			_taskId = taskId;
			_operationType = operationType;
			_operationId = operationId;
		}

		public Guid OperationType { get { return _operationType; } }
		public Guid OperationId { get { return _operationId; } }
		public ITechnologicalOperation ClientOperation { get { return _client; } }

		/// <summary>Makes the operation of this kind for the document; only sawing is known.</summary>
		public ITechnologicalOperation CreateClientOperation(Guid documentId)
		{
			if (_operationType != typeof(ISawing).GUID)
				throw new NotSupportedException("Unknown operation type " + _operationType);
			_client = new SawingOperation(documentId);
			return _client;
		}
	}

	/// <summary>A manufacturing task: its name, number and comment, and its operations by kind.</summary>
	public class ManufacturingTask : IManufacturingTask
	{
		private readonly List<KeyValuePair<Guid, WorkflowOperation>> _children = new List<KeyValuePair<Guid, WorkflowOperation>>();
		private DateTime _executingTime = DateTime.Now;

		public string Name = string.Empty;
		public string Comment = string.Empty;
		public uint Number { get; set; }
		public DateTime ExecutingTime { get { return _executingTime; } set { _executingTime = value; } }

		public void AddChild(Guid operationType, WorkflowOperation operation)
		{
			_children.Add(new KeyValuePair<Guid, WorkflowOperation>(operationType, operation));
		}

		private List<WorkflowOperation> OfKind<T>()
		{
			List<WorkflowOperation> list = new List<WorkflowOperation>();
			foreach (KeyValuePair<Guid, WorkflowOperation> c in _children)
				if (c.Key == typeof(T).GUID)
					list.Add(c.Value);
			return list;
		}

		public uint GetOperationCount<T>() where T : class, ITechnologicalOperation
		{
			return (uint)OfKind<T>().Count;
		}

		public OperationReference<T> GetOperation<T>(uint index) where T : class, ITechnologicalOperation
		{
			return new OperationReference<T>(OfKind<T>()[(int)index]);
		}
	}
}
