<?xml version="1.0" encoding="utf-8"?>
<!-- Estilo Nautilus: marcador en blanco -->
<styleLibrary />
