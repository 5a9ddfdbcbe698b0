// Stand-in for Solrovan, the host application's environment that no registry serves: its
// settings store, here kept in memory for the life of the process.
using System;
using System.Collections.Generic;
using D3API.Common.ValueContainer;

namespace Solrovan {
	public static class SolrovanEnvironment {
		/// <summary>
		/// Null until the host, or a caller standing in for it, sets it.
		/// </summary>
		public static InMemoryConfiguration ConfigurationImpl { get; set; }
	}

	public class InMemoryConfiguration {
		private readonly Dictionary<(Type, string), SettingsNode> _nodes = new Dictionary<(Type, string), SettingsNode>();

		/// <summary>
		/// The same type and id give the same node.
		/// </summary>
		public SettingsNode GetSettingsNode(Type type, string instance_id) {
			if(!_nodes.TryGetValue((type, instance_id), out var node)) {
				node = new SettingsNode();
				_nodes[(type, instance_id)] = node;
			}
			return node;
		}
	}
}
