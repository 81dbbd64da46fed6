// The build's scenes, made in code: each builder makes only the objects that the scripts use, with
// the scripts attached and their fields wired, as the Unity editor's scenes would hold them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// Builds the scene list and loads level 0, as the engine does on start.
	public static void Start()
	{
		Runner.Levels = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("Loading", () => Build(Loading)),
			new KeyValuePair<string, Action>("Inicio", () => Build(Inicio)),
			new KeyValuePair<string, Action>("JogoSwingPet", () => Build(JogoSwingPet)),
			new KeyValuePair<string, Action>("InicioSwingPet", () => Build(InicioSwingPet)),
		};
		Runner.Load(0);
	}

	// Any Texture, Texture2D, GUISkin or GameObject field left empty gets a blank placeholder
	// named after the field.
	static void Build(Action builder)
	{
		builder();
		foreach (MonoBehaviour script in Runner.Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (field.GetValue(script) == null)
				{
					if (field.FieldType == typeof(GameObject))
						field.SetValue(script, Make(field.Name, Vector3.zero, visible: true));
					else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D) || field.FieldType == typeof(GUISkin))
					{
						UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
						placeholder.name = field.Name;
						field.SetValue(script, placeholder);
					}
				}
	}

	static GameObject Make(string name, Vector3 position, Vector3? box = null, bool visible = false, Transform parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent;
		o.transform.localPosition = position;
		if (visible)
			o.AddComponent<Renderer>();
		if (box != null)
			o.AddComponent<Collider>().size = box.Value;
		return o;
	}

	static Camera MainCamera(Vector3 position, float pitch)
	{
		GameObject o = Make("Main Camera", position);
		o.transform.rotation = Quaternion.Euler(pitch, 0, 0);
		return o.AddComponent<Camera>();
	}

	static void Loading() => Make("loading", Vector3.zero).AddComponent<LoadingGato>();

	static void InicioSwingPet() => Make("loading", Vector3.zero).AddComponent<LoadingSwing>();

	// The pet room: the camera looks down on the cat from the front left; the targets stand within
	// 2 units of it on the floor, the wall behind them.
	static void Inicio()
	{
		Camera camera = MainCamera(new Vector3(-0.7f, 2.5f, -4), 30);
		GameObject gato = Make("gato", Vector3.zero, new Vector3(0.6f, 0.6f, 0.6f), true);
		gato.AddComponent<Animation>();
		IA_gato cat = gato.AddComponent<IA_gato>();

		GameObject Spot(string name, float x, float y, float z, Action<Cutucada> flag, float size = 0.5f, Transform parent = null)
		{
			GameObject o = Make(name, new Vector3(x, y, z), new Vector3(size, size, size), true, parent);
			flag(o.AddComponent<Cutucada>());
			return o;
		}
		cat.comidaRacao = Spot("racao", -1.5f, 0, 0, c => c.prato = true);
		cat.comidaAgua = Spot("agua", 1.5f, 0, 0, c => c.agua = true);
		cat.cama = Spot("cama", 1.5f, 0, 1.5f, c => c.cama = true);
		cat.arranhador = Spot("arranhador", -1.5f, 0, 1.5f, c => c.arranhador = true);
		cat.inicio = Spot("inicio", 0, 0, -1, c => c.inicio = true);
		// The floor stops short of the left of the screen, where the status panel opens.
		Spot("chao", 1.575f, -0.5f, 0.2f, c => c.plano = true).collider.size = new Vector3(6.85f, 1, 5.4f);
		Spot("planon", 1.6f, 0, -1.8f, c => c.planon = true);
		Spot("pata", 0.15f, 0, -0.35f, c => c.pata = true, 0.15f, gato.transform);
		Spot("orelha", -0.15f, 0.35f, 0, c => c.pataorelha = true, 0.15f, gato.transform);
		Spot("loja", 3.6f, 1.6f, 2.5f, c => c.loja = true);
		Spot("status", 2.6f, 1.6f, 2.5f, c => c.status = true);

		GameObject bolinha = Make("bolinha", Vector3.zero, new Vector3(0.2f, 0.2f, 0.2f), true);
		bolinha.AddComponent<Rigidbody>().isKinematic = true;
		bolinha.AddComponent<PegarBola>().bola = true;
		bolinha.AddComponent<posicaoBola>();
		bolinha.AddComponent<ColidirComBola>();
		Bolinha ball = bolinha.AddComponent<Bolinha>();
		ball.bolinha = bolinha;
		ball.cameramira = camera;
		ball.Distance = 4.8f;
		cat.bolinha = bolinha;
		Make("parede", new Vector3(0, 2, 3), new Vector3(14, 8, 0.2f), true, tag: "Parede");
		Make("capsula", new Vector3(2.5f, 0, 0.8f), new Vector3(0.5f, 0.5f, 0.5f), true).AddComponent<Capsulabrincar>();
		Make("cursor", Vector3.zero, visible: true).AddComponent<MouseGato>().cameramira = camera;

		Make("pet", Vector3.zero).AddComponent<compraveis>().PetMesh = gato;
		GameObject gui = Make("gui", Vector3.zero);
		gui.AddComponent<Idioma>();
		gui.AddComponent<Nome_Usuario>();
		gui.AddComponent<PopAppGato>();
		gui.AddComponent<SistemaNick>();
		gui.AddComponent<Status>();
		gui.AddComponent<Loja>();
		gui.AddComponent<ScalarGui>();
	}

	// The swing minigame, seen from the front: the pet near the bottom, obstacle rows falling
	// toward it, the sky behind.
	static void JogoSwingPet()
	{
		MainCamera(new Vector3(0, 0, -40), 0);
		Make("jogo", Vector3.zero).AddComponent<comecar>();
		Click click = Make("tela", new Vector3(0, 0, -30), new Vector3(100, 100, 1)).AddComponent<Click>();

		GameObject pet = Make("pet", new Vector3(0, -10, 0));
		pet.AddComponent<Subir>();
		pet.AddComponent<GO>();
		GameObject Part(string name, float y, Vector3? box = null) => Make(name, new Vector3(0, y, 0), box, box == null, pet.transform);
		click.pet1 = Part("pet1", 0);
		click.pet1.AddComponent<Animation>();
		click.pet1.AddComponent<RotacaoPet>();
		click.pet1.AddComponent<animacao2>();
		click.pet2 = Part("pet2", 0);
		click.pet2.AddComponent<Animation>();
		click.pet2.AddComponent<animacao2>();
		click.heli1 = Part("heli1", 1.2f);
		click.heli2 = Part("heli2", 1.2f);
		click.aheli1 = Part("aheli1", 1.6f);
		click.aheli2 = Part("aheli2", 1.6f);
		click.col1 = Part("col1", 0, new Vector3(1.5f, 1.5f, 1));
		click.col1.AddComponent<Pontuador>();
		click.col2 = Part("col2", 0, new Vector3(1.5f, 1.5f, 1));
		click.col2.AddComponent<Pontuador>();

		// Each row: two obstacles leaving a gap from x -4 to 4, and a thin line across it.
		GameObject Row(string name, float y)
		{
			GameObject row = Make(name, new Vector3(0, y, 0));
			row.AddComponent<Descer>();
			Make(name + " left", new Vector3(-9, 0, 0), new Vector3(10, 1, 1), true, row.transform, "Obs");
			Make(name + " right", new Vector3(9, 0, 0), new Vector3(10, 1, 1), true, row.transform, "Obs");
			Make(name + " line", Vector3.zero, new Vector3(28, 0.2f, 1), false, row.transform, "Pontos");
			return row;
		}
		Row("row1", 2).AddComponent<obstac1>();
		Row("row2", 20).AddComponent<obstac2>();
		Row("row3", 38).AddComponent<obstac3>();

		foreach ((string name, float y) in new[] { ("ceu1", -40f), ("ceu2", 20f) })
		{
			GameObject sky = Make(name, new Vector3(0, y, 5), visible: true);
			sky.transform.rotation = Quaternion.Euler(90, 0, 0);
			sky.AddComponent<StantiateCeu>();
		}

		GameObject gui = Make("gui", Vector3.zero);
		gui.AddComponent<Placar>();
		gui.AddComponent<HightScore>();
		gui.AddComponent<Publicidade>();
		gui.AddComponent<ScalarGui2>();
	}
}
