/*
 * Carries one receiver attribute: its group id, attribute id, name, value and type.
 */
using System;
using Newtonsoft.Json;

namespace CleverReachClient
{
    public class AttributesObj
    {

		 public int groups_id
		{ get; set; }

		 public int id
		{ get; set; }

		 public String name
		{ get; set; }

		 public String value
		{ get; set; }

		 public AttributeType type
		{ get; set; }
    }
}
