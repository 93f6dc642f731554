/*
 * Migrates the database named by the connection-string variable, adds one Bodega per command-line
 * argument, then prints every Bodega ordered by Id.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SistemaInventario.AccesoDatos.Data;
using SistemaInventario.Modelos;

// La parte del host: da las opciones al contexto y corre las migraciones
var opciones = new DbContextOptionsBuilder<ApplicationDbContext>()
    .UseNpgsql(Environment.GetEnvironmentVariable("ConnectionStrings__DefaultConnection"))
    .Options;

using var db = new ApplicationDbContext(opciones);
db.Database.Migrate();

// One timestamp is shared by the whole batch, so creation and update times match.
var ahora = DateTime.UtcNow;
foreach (var descripcion in args)
{
    db.Bodegas.Add(new Bodega { Descripcion = descripcion, FechaCreacion = ahora, FechaActualizacion = ahora });
}
db.SaveChanges();

foreach (var bodega in db.Bodegas.OrderBy(b => b.Id))
{
    Console.WriteLine($"{bodega.Id} {bodega.Descripcion} {bodega.FechaCreacion:u}");
}
