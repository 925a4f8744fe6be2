/*
 * Two System.Text.Json converters: one reads loosely typed parameter values into plain .NET
 * values, the other stores abstract types from the controller's assembly as an envelope with Type
 * and Value properties and restores the concrete type from it.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ConfigurationEditor.DAL.Serialization;

public class ParameterJsonConverter : JsonConverter<object>
{
	/// <summary>
	/// Numbers always read as decimal, so 3 and 3.0 both become 3m; a number beyond decimal's range
	/// makes GetDecimal throw, and objects and arrays come back as a JsonElement.
	/// </summary>
	public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => reader.TokenType switch
	{
		JsonTokenType.True => true,
		JsonTokenType.False => false,
		JsonTokenType.Number => reader.GetDecimal(),
		JsonTokenType.String => reader.GetString(),
		_ => JsonElement.ParseValue(ref reader),
	};

	public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
	{
		JsonSerializer.Serialize(writer, value, value.GetType(), options);
	}
}

public class DeviceJsonConverter : JsonConverter<object>
{
	private readonly Type _controllerType;

	public DeviceJsonConverter(Type controllerType)
	{
		_controllerType = controllerType;
	}

	/// <summary>
	/// Only abstract types qualify, so serializing by the concrete runtime type in Read and Write
	/// does not re-enter this converter.
	/// </summary>
	public override bool CanConvert(Type typeToConvert) =>
		typeToConvert.IsAbstract && typeToConvert.Assembly == _controllerType.Assembly;

	public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		using JsonDocument document = JsonDocument.ParseValue(ref reader);
		// An unknown type name yields null, which Deserialize rejects; a missing Type or Value
		// property throws KeyNotFoundException.
		Type type = _controllerType.Assembly.GetType(document.RootElement.GetProperty("Type").GetString()!)!;
		return document.RootElement.GetProperty("Value").Deserialize(type, options);
	}

	public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
	{
		writer.WriteStartObject();
		writer.WriteString("Type", value.GetType().FullName);
		writer.WritePropertyName("Value");
		JsonSerializer.Serialize(writer, value, value.GetType(), options);
		writer.WriteEndObject();
	}
}
